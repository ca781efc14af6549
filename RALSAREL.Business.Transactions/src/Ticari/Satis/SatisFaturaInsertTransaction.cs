/*
 * Saves a sales invoice together with its line items, prescription and institution receivable,
 * after normalising the request in place. ExecuteTransaction first adjusts posting flags from the
 * pharmacy settings. It then fills a missing account or patient id, corrects dates and builds the
 * receivable record. Medula sales without a usable transaction number or institution are rejected.
 * CheckMedulaDelete then decides whether a prescription listed as deleted is skipped. A single
 * generated SQL batch does the insert, and its result rows write the new ids back into the request
 * and the response. Kofre items then update kofre stock, and any exception becomes a failed
 * response whose message depends on a code found in the exception text.
 */
using RALSAREL.Business.Transactions.Medula;
using RALSAREL.Business.Transactions.Ticari.Satis.Kofre;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Helpers.Satis;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.BusinessMessages.Common;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaInsertTransaction : BaseBusinessTransaction
    {
        //Sequence check id
        private const string CsSatisFaturaId = "SIDH0001";
        /// <summary>
        /// These codes, like the id code above, are searched for with Contains in the exception
        /// text. CsDuplicateRecete is checked only in the PsqlException branch, and the other three
        /// only when the exception is a RALSARELException.
        /// </summary>
        private const string CsSatisKalemAdet = "SKAH0001";
        private const string CsHareketAdet = "SCHH0001";
        private const string CsDuplicateRecete = "DRH0001";
        /// <summary>
        /// Holds the invoice id read from the type 0 result row; it is then sent as
        /// _satis_fatura_id to the cash collection update.
        /// </summary>
        private int _targetId;
        # region Private Fields

        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Taken from the request's open executer when one is given, so the insert can run on the
        /// caller's executer; otherwise a new one is built.
        /// </summary>
        private ICommandExecuter _iExecuter;

        # endregion Private Fields

        #region BaseBusinessTransaction Members

        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.SatisFaturaIslemleri; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.Ekleme; } }


        /// <summary>
        /// The request is changed throughout, so the caller sees the corrected dates, ids and flags
        /// afterwards. A Medula rejection or any caught exception returns IsTransactionSuccess
        /// false. A prescription skipped by CheckMedulaDelete returns true without saving anything.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SatisFaturaInsertRequest cRequest = RequestMessage as SatisFaturaInsertRequest;
            // When the cash desk is active, a sale made outside the cash desk screen that is not a
            // terminal credit record does not post the patient account movement.
            if (EczaneAyarlari.Ayarlar.kasa_aktif && !RegHelper.KasaEkran && !cRequest.TerminalVeresiyeKaydi)
            {
                cRequest.HastaCariHareketKaydet = false;
            }
            // This check runs after the previous one and overrides it for prescription sales when
            // this setting is on: the patient movement is posted again and the prescription is
            // flagged for bulk transfer.
            if (EczaneAyarlari.Ayarlar.kasa_aktif && cRequest.SatisFaturaBilgi.receteli && EczaneAyarlari.Ayarlar.kasa_aktifken_receteli_satis_kasada_gosterme)
            {
                cRequest.HastaCariHareketKaydet = true;
                cRequest.SatisRecete.toplu_aktarim = true;
            }
            // A non-prescription sale without an account takes the largest cari_id among its
            // account movements. For example, movements with ids 0 and 42 give 42, while all zero
            // or negative ids leave the field unchanged.
            if (!cRequest.SatisFaturaBilgi.receteli && cRequest.SatisFaturaBilgi.cari_id <= 0 && cRequest.CariHareket != null && cRequest.CariHareket.Count > 0)
            {
                if (cRequest.CariHareket.Max(x => x.cari_id) > 0)
                {
                    cRequest.SatisFaturaBilgi.cari_id = cRequest.CariHareket.Max(x => x.cari_id);
                }
            }
            // The same rule fills hasta_id from the largest cari_id of the movements.
            if (!cRequest.SatisFaturaBilgi.receteli && cRequest.SatisFaturaBilgi.hasta_id <= 0 && cRequest.CariHareket != null && cRequest.CariHareket.Count > 0)
            {
                if (cRequest.CariHareket.Max(x => x.cari_id) > 0)
                {
                    cRequest.SatisFaturaBilgi.hasta_id = cRequest.CariHareket.Max(x => x.cari_id);
                }
            }
            // The header user is replaced by the matching entry from the cached user list, so
            // later steps such as the cash update's _user_id use that user. An id not found in the
            // list leaves the header unchanged.
            if (cRequest.DegistirilenKullaniciId != 0)
            {
                var kullanici = KullaniciListesi.UserList.FirstOrDefault(x => x.id == cRequest.DegistirilenKullaniciId);
                if (kullanici != null)
                {
                    cRequest.Header.User.UserId = kullanici.id;
                    cRequest.Header.User.UserType = (RALSARELUserTypes)kullanici.kullanici_tipi;
                    cRequest.Header.User.Username = kullanici.kullanici_adi;
                    cRequest.Header.User.Password = kullanici.kullanici_sifre;
                }
            }

            //Eğer cari ise, herhangi bir borç/fiş kesilmeyeceği için ödenmiş olarak dev al.
            if (!cRequest.FisKesilecekTutarVarMi)
            {
                cRequest.SatisFaturaBilgi.durum = 1;
            }
            else if (cRequest.SatisRecete != null && cRequest.SatisFaturaBilgi.receteli && cRequest.SatisRecete.hasta_katilim_payi + cRequest.SatisRecete.fiyat_farki + cRequest.SatisRecete.mua_kat_payi_elden + cRequest.SatisRecete.mua_kat_payi_maastan == 0)
            {
                // A prescription whose patient share, price difference and both contribution
                // shares add up to zero leaves nothing to collect, so it is also marked with durum
                // 1.
                cRequest.SatisFaturaBilgi.durum = 1;
            }

            // A sale dated today gets the current time of day instead of the time it was sent
            // with; other dates are kept as sent.
            if (cRequest != null && cRequest.SatisFaturaBilgi.satis_tarih.ToShortDateString() == DateTime.Now.ToShortDateString())
            {
                cRequest.SatisFaturaBilgi.satis_tarih = DateTime.Now;
            }

            // The same current-time rule applies to the medicine pickup date.
            if (cRequest.SatisRecete.ilac_alim_tarihi.ToShortDateString() == DateTime.Now.ToShortDateString())
            {
                cRequest.SatisRecete.ilac_alim_tarihi = DateTime.Now;
            }

            // Each date that goes into the insert is first passed through DateMinDateFixer.
            cRequest.SatisFaturaBilgi.satis_tarih = ConvertHelper.DateMinDateFixer(cRequest.SatisFaturaBilgi.satis_tarih);
            cRequest.SatisRecete.ilac_alim_tarihi = ConvertHelper.DateMinDateFixer(cRequest.SatisRecete.ilac_alim_tarihi);
            cRequest.SatisRecete.islem_tarihi = ConvertHelper.DateMinDateFixer(cRequest.SatisRecete.islem_tarihi);
            cRequest.SatisRecete.recete_tarihi = ConvertHelper.DateMinDateFixer(cRequest.SatisRecete.recete_tarihi);

            // For prescription sales, each account movement sent by the caller is overwritten: it
            // takes the prescription's process date, type 2 and the invoice's account id.
            if (cRequest.CariHareket != null && cRequest.CariHareket.Any() && cRequest.SatisFaturaBilgi.receteli)
            {
                foreach (var cariHareket in cRequest.CariHareket)
                {
                    cariHareket.vade_tarihi = ConvertHelper.DateMinDateFixer(cariHareket.vade_tarihi);
                    cariHareket.tarih = ConvertHelper.DateMinDateFixer(cRequest.SatisRecete.islem_tarihi);
                    cariHareket.islem_tipi = 2; //fiş kesiliyor hasta cari kartına
                    cariHareket.cari_id = cRequest.SatisFaturaBilgi.cari_id;
                }
            }
            // The date fields of each item pass through the same date fixer.
            foreach (var satisFaturaKalemler in cRequest.SatisKalemler)
            {
                var ralsarelTblSatisFaturaKalem = satisFaturaKalemler.SatisKalemBilgi;
                ralsarelTblSatisFaturaKalem.ilac_baslangic_tarihi = ConvertHelper.DateMinDateFixer(ralsarelTblSatisFaturaKalem.ilac_baslangic_tarihi);
                ralsarelTblSatisFaturaKalem.ilac_bitis_tarihi= ConvertHelper.DateMinDateFixer(ralsarelTblSatisFaturaKalem.ilac_bitis_tarihi);
                ralsarelTblSatisFaturaKalem.verilebilecegi_tarih= ConvertHelper.DateMinDateFixer(ralsarelTblSatisFaturaKalem.verilebilecegi_tarih);
                ralsarelTblSatisFaturaKalem.erapor_tarihi=    ConvertHelper.DateMinDateFixer(ralsarelTblSatisFaturaKalem.erapor_tarihi);
            }

            // Hasta Borç, (checkbox) HastaCariHareketKaydet true ise hasta da borç olarak gözüksün
            ralsarel_tbl_cari_hareket_v2 cariBorcBilgi = new ralsarel_tbl_cari_hareket_v2();
            if (cRequest.SatisFaturaBilgi.receteli)
            {
                cariBorcBilgi.borc = cRequest.SatisRecete.mua_kat_payi_elden + cRequest.SatisRecete.rec_kat_payi_elden + (cRequest.SatisRecete.ilac_katilim_payi_elden ? cRequest.SatisRecete.il_katki_payi : 0);

                if (!cRequest.SatisRecete.fiyat_farki_kuruma_yansit)
                {
                    cariBorcBilgi.borc += cRequest.SatisRecete.fiyat_farki;
                }

                if (!cRequest.SatisFaturaBilgi.medulali && cRequest.SatisRecete.kurum_id <= 0)
                {
                    decimal eczZammi = cRequest.SatisFaturaBilgi.iskontosuz_tutar - cRequest.SatisFaturaBilgi.toplam_brut_fiyat - cRequest.SatisRecete.ecz_indirim_tutari;
                    if (eczZammi > 0 && cariBorcBilgi.borc > 0) cariBorcBilgi.borc -= eczZammi;
                }
            }

            // Kurum Alacağı, kurum id <= 0 kurum alacak kayıt edilmeyecek
            ralsarel_tbl_cari_hareket_v2 cariAlacakBilgi = null;
            // The receivable starts at the institution share. The price difference is added when
            // it is charged to the institution, and hasta_katilim_payi is added when
            // ilac_katilim_payi_elden is false. For example, kurum_payi 100, fiyat_farki 5 charged
            // to the institution and hasta_katilim_payi 10 give borc 115. Non-prescription sales
            // keep this record null.
            if (cRequest.SatisFaturaBilgi.receteli)
            {
                cariAlacakBilgi = new ralsarel_tbl_cari_hareket_v2()
                {
                    cari_id = cRequest.SatisRecete.kurum_id,
                    islem_tipi = 2, //fiş kesiliyor kurum cari kartına
                    borc = cRequest.SatisFaturaBilgi.kurum_payi
                };

                if (cRequest.SatisRecete.fiyat_farki_kuruma_yansit)
                {
                    cariAlacakBilgi.borc += cRequest.SatisRecete.fiyat_farki;
                }

                if (!cRequest.SatisRecete.ilac_katilim_payi_elden)
                {
                    cariAlacakBilgi.borc += cRequest.SatisRecete.hasta_katilim_payi;
                }

                // The receivable is dated with the prescription's process date; its due date is
                // only run through the date fixer from its initial value.
                cariAlacakBilgi.tarih = cRequest.SatisRecete.islem_tarihi;
                cariAlacakBilgi.vade_tarihi = ConvertHelper.DateMinDateFixer(cariAlacakBilgi.vade_tarihi);
            }

            // Each item's SatisKalemBilgi is replaced by the object CopyToObject returns, so the
            // id write-back below sets ids on these replaced objects.
            foreach (var satisFaturaKalemler in cRequest.SatisKalemler)
            {
                ralsarel_tbl_satis_fatura_kalem ralsarelTblSatisFaturaKalem = GenericFunctions.CopyToObject<ralsarel_tbl_satis_fatura_kalem>(satisFaturaKalemler.SatisKalemBilgi);
                satisFaturaKalemler.SatisKalemBilgi = ralsarelTblSatisFaturaKalem;
            }

            // Eğer ödeme yapılan borçlar varsa ödeme bilgileri güncelleniyor.
            if (cRequest.HastaCariHareketKaydet && cRequest.OdemeYapilanBorcSatislar != null && cRequest.OdemeYapilanBorcSatislar.Count > 0)
            {
                // Earlier unpaid sales listed in OdemeYapilanBorcSatislar are settled only when
                // the patient movement is being posted.
                SatisEskiOdemeHelper.EskiOdemeTahsilatDuzenle(cRequest);
            }

            var response = new SatisFaturaInsertResponse();
            response.CariId = cRequest.SatisFaturaBilgi.cari_id;

            // A Medula sale that is not a prison prescription needs a transaction number that is
            // neither empty nor "0" and an institution id other than 0. Otherwise it fails before
            // any database work, with no error text.
            if (!cRequest.CezaeviRecetesi && cRequest.SatisFaturaBilgi.medulali && (String.IsNullOrEmpty(cRequest.SatisRecete.islem_no) || cRequest.SatisRecete.islem_no == "0" || cRequest.SatisRecete.kurum_id == 0))
            {
                response.IsTransactionSuccess = false;
                return response;
            }
        _iExecuter = cRequest.OpenCommandExecuter ?? RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            string query = string.Empty;
            // Saklı yordam ile fiş ve kalemler kayıt ediliyor
            try
            {
                // When the prescription is found in the deleted-prescription table, nothing is
                // inserted, yet success is returned with no invoice id.
                if (!CheckMedulaDelete(cRequest))
                {
                    response.IsTransactionSuccess = true;
                    return response;
                }

                // One SQL text carries the whole insert. Each returned row holds the new id, a
                // table type (0 invoice, 1 item, 2 prescription), the product id and the quantity.
                query = CommandBuilderHelper.GenerateSatisFaturaInsertSql(cRequest, cariAlacakBilgi);
                foreach (DataRow dr in _iExecuter.ExecuteReaderCommand(query, true).ResultTable.Tables[0].Rows)
                {
                    // TryParse leaves 0 in any cell it cannot read.
                    int.TryParse(dr[0].ToString(), out int returnId);
                    int.TryParse(dr[1].ToString(), out int tableType);
                    int.TryParse(dr[2].ToString(), out int urunId);
                    int.TryParse(dr[3].ToString(), out int adet);
                    //return bize insert sonrası geri dönüş değerini veriyor ve biz returnId değerini bu geri dönüş değerine eşitliyecegiz.
                    //return değerinin 0 gelmesi fatura kaydı oluştuğunu, 0 dan farklı olması ise kalem tablosu geri dönüşü olduğunu gösterir.
                    if (tableType == 0)
                    {
                        cRequest.SatisFaturaBilgi.id = returnId;
                        response.SatisFaturaId = returnId;
                        // The QR list is filled from every item's QR codes when the invoice row
                        // arrives, and the items that have none add nothing.
                        response.SatisQrKodList = new List<ralsarel_tbl_qr_kod>();

                        //Kalem Qr kodlarını Map islemlerinden sonra aldığımızdan response a buradan ekliyoruz.
                        foreach (var satisFaturaKalemler in cRequest.SatisKalemler)
                        {
                            if (satisFaturaKalemler.QrCodeList != null && satisFaturaKalemler.QrCodeList.Any())
                            {
                                response.SatisQrKodList.AddRange(satisFaturaKalemler.QrCodeList);
                            }
                        }

                        _targetId = returnId;

                        // eğer kasa aktif ise fatura id kasa tahsilat insertinden önce alınacagı icin dogrudan satis faturanin idsi kasa tahsilat kaydi guncellenir
                        if (EczaneAyarlari.Ayarlar.kasa_aktif && !RegHelper.KasaEkran)
                        {
                            // The cash collection record gets the new invoice id and the current
                            // user through its own newly built executer, not through _iExecuter.
                            ICommandExecuter exec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                            ParameterBag kasa_tahsilat_update_bag = new ParameterBag();
                            kasa_tahsilat_update_bag.AddNewParameter("_satis_fatura_id", _targetId, false);
                            kasa_tahsilat_update_bag.AddNewParameter("_user_id", cRequest.Header.User.UserId, false);
                            exec.ExecuteSpNonReader("fun_kasa_tahsilat_update_user_id", kasa_tahsilat_update_bag);
                        }
                    }
                    else if (tableType == 1)
                    {
                        // Item ids are matched by product id and quantity among items that have no
                        // positive id yet. With two identical items, the first row fills the first
                        // item and the next row the second. A row that matches no item is ignored.
                        var kalem = (cRequest.SatisKalemler.Where(ex => ex.SatisKalemBilgi.urun_id == urunId && ex.SatisKalemBilgi.verilen_adet == adet && !(ex.SatisKalemBilgi.id > 0)).Select(ex => ex.SatisKalemBilgi)).FirstOrDefault();
                        if (kalem != null)
                        {
                            kalem.id = returnId;
                        }
                    }
                    else if (tableType == 2)
                    {
                        // The prescription's new id is set both on the request and on the
                        // response.
                        cRequest.SatisRecete.id = returnId;
                        response.SatisReceteId = returnId;
                    }
                }

                // eğer fatura üzerinde kofre ürünü varsa kofreden satış yapılmış demektri. bu yüzden kofreyi burada günceliyoruz
                List<KofreUrun> kofreUrunlerList = new List<KofreUrun>();
                // Each item flagged as kofre adds its kofre id, product id and sold quantity to
                // the list sent to the kofre stock update.
                foreach (var satisFaturaKalemler in cRequest.SatisKalemler)
                {
                    if (satisFaturaKalemler.SatisKalemBilgi.kofre)
                    {
                        KofreUrun urun = new KofreUrun
                        {
                            kofreId = satisFaturaKalemler.SatisKalemBilgi.kofre_id,
                            urunId = satisFaturaKalemler.SatisKalemBilgi.urun_id,
                            adet = satisFaturaKalemler.SatisKalemBilgi.verilen_adet
                        };
                        kofreUrunlerList.Add(urun);
                    }
                }

                if (kofreUrunlerList.Count > 0)
                {
                    KofreUpdateStokTransaction kofreUpdateTransaction = new KofreUpdateStokTransaction();
                    KofreStokUpdateRequest req = new KofreStokUpdateRequest
                    {
                        Header = cRequest.Header,
                        kofreUrunList = kofreUrunlerList,
                        updateTipi = 1 /* kofreden satış */
                    };
                    // The kofre update's response is not read, so success is set below either way.
                    kofreUpdateTransaction.ExecuteTransaction(req);
                }

                response.IsTransactionSuccess = true;
            }
            catch (RALSAREL.Data.Exceptions.PsqlException ex)
            {
                //Duplicate recept kontrolu
                if (ex.Message.Contains(CsDuplicateRecete))
                {
                    // Only the duplicate-prescription code gets a user message; any other
                    // PostgreSQL error fails with no error text.
                    response.HasErrorMessage = true;
                    response.ErrorMessageText = "Bu reçete daha önce kaydedilmiş. Mükerrer kayıt engellendi.";
                }

                log.Error("Satış fatura kaydı sırasında veritabanı hatası oluştu. PSQL loglarına bakınız.", ex);
                response.IsTransactionSuccess = false;
            }
            catch (Exception ex)
            {
                // The log text carries the whole serialized request and the generated query, which
                // stays empty if the failure happened before the query was built.
                string logData = "RequestObject: " + GenericSerializeHelper.SerializeObjectToString(cRequest) + ", Query: " + query; ;
                //Artık tüm databaseden dönen hatalar bu exceptiona düşüyor. Eğer biz burada bir SequenceCheckId, check constraint karşılaştırması yaparsak kullanıcıya databasetypeli mesaj isteyebilriz.
                //Ama şu anki yapı tek bir büyük fonksiyon içerisinden istek yapıldıgı için (hangi bilginin geldigini takip ediyoruz) tabii ki bunları tek tek check edemiyecegiz.
                //Yapacagımız ise exceptionı handle edip alttan bize gelen hata mesajını karşılaştırmak. Karşılaştırma yapacagımız metin ise bize saklıyordan geri dönen bilgilerdir. bir nevi sequence ve check ıd.
                //Aşağıda tüm hata olayımızı işliyoruz ve eğer exceptiondan düzgün bilgi gelirse tabii bunlara göre mesaj geri dönüyoruz.
                if (ex.GetType() == typeof(RALSARELException))
                {
                    // This branch is reached only when the exception's type is exactly
                    // RALSARELException, not a subclass. The generic message is extended with the
                    // first code found in MainException's message, checked in the order below; no
                    // match leaves the generic text alone.
                    response.HasErrorMessage = true;
                    response.ErrorMessageText = "Satış kaydı sırasında bir problem oluştu ve satış kaydedilemedi. Satış işlemini tekrar gerçekleştiriniz ve problemin incelenmesi için lütfen teknik destek ekibine hatayı bildiriniz.\n";
                    if ((ex as RALSARELException).MainException.Message.Contains(CsSatisFaturaId))
                    {
                        log.Error("Satış fatura kaydı sırasında fatura id hatası oluştu. " + logData, ex);
                        response.ErrorMessageText += "Hata kodu: SIDH0001";
                    }
                    else if ((ex as RALSARELException).MainException.Message.Contains(CsSatisKalemAdet))
                    {
                        log.Error("Satış fatura kaydı sırasında kalem adet hatası oluştu. " + logData, ex);
                        response.ErrorMessageText += "Hata kodu: SKAH0001";
                    }
                    else if ((ex as RALSARELException).MainException.Message.Contains(CsHareketAdet))
                    {
                        log.Error("Satış fatura kaydı sırasında hareket hatası oluştu. " + logData, ex);
                        response.ErrorMessageText += "Hata kodu: SCHH0001";
                    }
                }
                else
                {
                    // Any other exception is only logged and gets no user message.
                    log.Error("Satış fatura kaydı sırasında hata oluştu. " + logData, ex);
                }

                response.IsTransactionSuccess = false;
            }
            return response;
        }

        /// <summary>
        /// Returns false for a Medula sale whose transaction number is found in the
        /// deleted-prescription table, after forcing that number's pending rows to be removed at
        /// once. It returns true for non-Medula sales and whenever the lookup fails or finds no
        /// row.
        /// </summary>
        private bool CheckMedulaDelete(SatisFaturaInsertRequest cRequest)
        {
            //Medula fatura kaydında ise silinen reçelte listesinden receteyi checkle ve eğer silinmemiş ise devam et, silinmiş ise istediği mesajı dön
            if (cRequest.SatisFaturaBilgi.medulali)
            {
                MedulaSilinenReceteSelectByReceteNoTransaction tran = new MedulaSilinenReceteSelectByReceteNoTransaction();
                SatisFaturaIdSelectByIslemNoRequest req1 = new SatisFaturaIdSelectByIslemNoRequest { Header = cRequest.Header, ReceteNo = cRequest.SatisRecete.islem_no };
                var check1 = tran.ExecuteTransaction(req1) as ObjectSelectByIdResponse;
                // The match depends on the returned item's type, so a failed or empty lookup
                // counts as not deleted and the sale goes ahead.
                if (check1 != null && check1.IsTransactionSuccess && check1.SelectedByIdItem is ralsarel_tbl_medula_silinen_recete)
                {
                    //işlem no ya göre silinen reçeteler tablosunda bulunduysa varolan silinecek satırları ay başı beklemeden silelim
                    MedulaSilinenReceteUpdateTransaction update = new MedulaSilinenReceteUpdateTransaction();
                    // ForceExecute with a single-number list makes the update run now for this
                    // prescription only.
                    SatisFaturaSelectByDateRequest req = new SatisFaturaSelectByDateRequest { ForceExecute = true, ReceteNoList = new List<String> { cRequest.SatisRecete.islem_no } };
                    update.ExecuteTransaction(req);

                    //sonrasında muhtemelen işlemlerimiz yapıldığı için medulaya bildirilmiş bu recetenin kaydı fiş olarak kesilmeyecektir.
                    return false;
                }
            }
            return true;
        }
        # endregion
    }
}
