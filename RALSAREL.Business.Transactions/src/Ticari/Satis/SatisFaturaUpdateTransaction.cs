/*
 * Updates a stored sales invoice from a SatisFaturaInsertRequest. ExecuteTransaction first fixes
 * the request's dates and rewrites its flags from pharmacy settings. For medula or new records it
 * then finds the stored invoice id through the prescription, and finally runs one generated update
 * command. The rows that command returns are sorted into sale and cancel notifications, whose QR
 * code records are loaded into the response. GetSatisFatura supplies the stored invoice whose
 * durum and toplu_satis_id fill gaps in the request. SerializeRequestForLog writes the request
 * into error logs with the header password removed while it is serialized.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Data;
using RALSAREL.Data.Exceptions;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaUpdateTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Name of the single parameter passed to fun_medula_fatura_check; its value is first
        /// islem_no and, on a miss, erecete_no.
        /// </summary>
        private const string CS_PARAMETER_RECETE_NO = "_recete_no";
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.BTYS_Sistem; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Guncelleme; }
        }

        /// <summary>
        /// The request must be a SatisFaturaInsertRequest carrying SatisFaturaBilgi and
        /// SatisRecete; with any other type the `as` cast yields null and the first member access
        /// throws before the try block.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SatisFaturaInsertResponse ResponseMessage = new SatisFaturaInsertResponse();

            SatisFaturaInsertRequest SatisFaturaUpdateRequest =
                RequestMessage as RALSAREL.Common.BusinessMessages.Ticari.Fatura.SatisFaturaInsertRequest;

            //KASA BORÇ ALACAK UPDATELERİNİ YAPMAK İÇİN GEREKLİ  İŞLEMLER CARİ ID Yİ Aİ ALIYORUZ
            ResponseMessage.CariId = SatisFaturaUpdateRequest.SatisFaturaBilgi.cari_id;

            // Each date is run through ConvertHelper.DateMinDateFixer before the generated SQL
            // uses it; SatisRecete is dereferenced here even for non-prescription sales, so it
            // must not be null.
            SatisFaturaUpdateRequest.SatisFaturaBilgi.satis_tarih =
            ConvertHelper.DateMinDateFixer(SatisFaturaUpdateRequest.SatisFaturaBilgi.satis_tarih);
            SatisFaturaUpdateRequest.SatisRecete.ilac_alim_tarihi =
            ConvertHelper.DateMinDateFixer(SatisFaturaUpdateRequest.SatisRecete.ilac_alim_tarihi);
            SatisFaturaUpdateRequest.SatisRecete.islem_tarihi =
            ConvertHelper.DateMinDateFixer(SatisFaturaUpdateRequest.SatisRecete.islem_tarihi);
            SatisFaturaUpdateRequest.SatisRecete.recete_tarihi =
            ConvertHelper.DateMinDateFixer(SatisFaturaUpdateRequest.SatisRecete.recete_tarihi);

            #region Güncellemede Kasaya Gönderme Modifikasyonları

            // The flag rules below run in order and each later rule can overwrite
            // HastaCariHareketKaydet set by an earlier one.
            SatisFaturaUpdateRequest.KasaAktifMi = EczaneAyarlari.Ayarlar.kasa_aktif;
            // With the cash desk setting on, a sale saved outside the cash screen and not as a
            // terminal credit record does not write the patient account movement here.
            if (EczaneAyarlari.Ayarlar.kasa_aktif && !RegHelper.KasaEkran &&
                !SatisFaturaUpdateRequest.TerminalVeresiyeKaydi)
            {
                SatisFaturaUpdateRequest.HastaCariHareketKaydet = false;
            }

            // Re-enables the patient account movement for a browser-driven medula update marked as
            // a terminal credit record, undoing the previous rule for that case.
            if (SatisFaturaUpdateRequest.IsBrowserOperation && !SatisFaturaUpdateRequest.HastaCariHareketKaydet && SatisFaturaUpdateRequest.isMedulaUpdate && !RegHelper.KasaEkran && !RegHelper.KasaEkran && SatisFaturaUpdateRequest.TerminalVeresiyeKaydi)
            {
                SatisFaturaUpdateRequest.HastaCariHareketKaydet = true;
            }

            // Kasa Ayarı Aktif Olan bir eczanede 
            if (EczaneAyarlari.Ayarlar.kasa_aktif && !SatisFaturaUpdateRequest.SatisFaturaBilgi.receteli &&
                EczaneAyarlari.Ayarlar.kasa_aktifken_receteli_satis_kasada_gosterme)
            {
                SatisFaturaUpdateRequest.HastaCariHareketKaydet = true;
            }
            #endregion

            // A non-prescription sale without an account takes the largest cari_id among its
            // account movements, e.g. movements with 0, 7 and 3 give cari_id 7; if every value is
            // 0 or below nothing changes.
            if (!SatisFaturaUpdateRequest.SatisFaturaBilgi.receteli && SatisFaturaUpdateRequest.SatisFaturaBilgi.cari_id <= 0 && SatisFaturaUpdateRequest.CariHareket != null && SatisFaturaUpdateRequest.CariHareket.Count > 0)
            {
                if (SatisFaturaUpdateRequest.CariHareket.Max(x => x.cari_id) > 0)
                    SatisFaturaUpdateRequest.SatisFaturaBilgi.cari_id = SatisFaturaUpdateRequest.CariHareket.Max(x => x.cari_id);
            }

            // Same fallback for hasta_id, which is also filled from the largest cari_id of the
            // movements.
            if (!SatisFaturaUpdateRequest.SatisFaturaBilgi.receteli && SatisFaturaUpdateRequest.SatisFaturaBilgi.hasta_id <= 0 && SatisFaturaUpdateRequest.CariHareket != null && SatisFaturaUpdateRequest.CariHareket.Count > 0)
            {
                if (SatisFaturaUpdateRequest.CariHareket.Max(x => x.cari_id) > 0)
                    SatisFaturaUpdateRequest.SatisFaturaBilgi.hasta_id = SatisFaturaUpdateRequest.CariHareket.Max(x => x.cari_id);
            }

            #region Fiş Kesilecek Tutara Göre Satış Durumu
            // Without a receipt amount durum becomes 1. With one, durum becomes 1 only for a
            // prescription whose hasta_katilim_payi, fiyat_farki and both mua_kat_payi parts add
            // up to 0. In every other case the durum sent in the request is kept.
            if (!SatisFaturaUpdateRequest.FisKesilecekTutarVarMi)
                SatisFaturaUpdateRequest.SatisFaturaBilgi.durum = 1; //Satış Başlat
            else //Eğer fis kesilecek tutar var ise ve reçete var ise
            {
                //Eğer reçete mevcut ise
                if (SatisFaturaUpdateRequest.SatisRecete != null && SatisFaturaUpdateRequest.SatisFaturaBilgi.receteli &&
                   //reçeteye ait şirket payı dışındaki tutarlar 0 ise
                   (SatisFaturaUpdateRequest.SatisRecete.hasta_katilim_payi + SatisFaturaUpdateRequest.SatisRecete.fiyat_farki + SatisFaturaUpdateRequest.SatisRecete.mua_kat_payi_elden + SatisFaturaUpdateRequest.SatisRecete.mua_kat_payi_maastan == 0))
                {
                    SatisFaturaUpdateRequest.SatisFaturaBilgi.durum = 1; //Satış Başlat
                }
            }
            #endregion

            ralsarel_tbl_cari_hareket_v2 kurumCariHareket;

            // When a changing user id is given and found in KullaniciListesi, the header user's
            // id, type, name and password are replaced by that user's. An unknown id leaves the
            // header as it is.
            if (SatisFaturaUpdateRequest.DegistirilenKullaniciId != 0)
            {
                var user = KullaniciListesi.UserList.FirstOrDefault(x => x.id == SatisFaturaUpdateRequest.DegistirilenKullaniciId);
                if (user != null)
                {
                    SatisFaturaUpdateRequest.Header.User.UserId = (int)user.id;
                    SatisFaturaUpdateRequest.Header.User.UserType = (RALSARELUserTypes)user.kullanici_tipi;
                    SatisFaturaUpdateRequest.Header.User.Username = user.kullanici_adi;
                    SatisFaturaUpdateRequest.Header.User.Password = user.kullanici_sifre;
                }
            }

            ResponseMessage.Medulali = SatisFaturaUpdateRequest.SatisFaturaBilgi.medulali;
            // Stays null for non-prescription sales and is passed as null to the SQL builder.
            kurumCariHareket = null;

            // Builds the institution's debit movement. Worked example: kurum_payi 100, fiyat_farki
            // 10 with fiyat_farki_kuruma_yansit set, hasta_katilim_payi 5 with
            // ilac_katilim_payi_elden unset, gives borc 100 + 10 + 5 = 115.
            if (SatisFaturaUpdateRequest.SatisFaturaBilgi.receteli)
            {
                kurumCariHareket = new ralsarel_tbl_cari_hareket_v2
                {
                    cari_id = SatisFaturaUpdateRequest.SatisRecete.kurum_id,
                    islem_tipi = 2,
                    borc = SatisFaturaUpdateRequest.SatisFaturaBilgi.kurum_payi
                };

                //Eğer Fiyatfarkı Kuruma İşlensin seçili ise
                if (SatisFaturaUpdateRequest.SatisRecete.fiyat_farki_kuruma_yansit)
                { //2014-03-13 ciro satış düzenleme testinde de hasta borç tutar düzenlemesinde hasta borcuna fiyat farkının eklendiği görüşmesindeydik kuruma toplam borca 2 kere fiyat farkı işlendiği için 1 kere eklendi
                    kurumCariHareket.borc += SatisFaturaUpdateRequest.SatisRecete.fiyat_farki;
                }

                //2014-09-03 kuruma toplam borca istisna borç tutarında değişiklik yapılmıyor normal kısmı alınıyor
                //Eğer ilaç katılım payı görüntüle seçilecek ve ilaç katılım payı eldengirsin işaretli değilse
                if (!SatisFaturaUpdateRequest.SatisRecete.ilac_katilim_payi_elden)
                {
                    kurumCariHareket.borc += SatisFaturaUpdateRequest.SatisRecete.hasta_katilim_payi;
                }

                // vade_tarihi is not set in the initializer, so its default value is what goes
                // through DateMinDateFixer.
                kurumCariHareket.tarih = System.DateTime.Now;
                kurumCariHareket.vade_tarihi = ConvertHelper.DateMinDateFixer(kurumCariHareket.vade_tarihi);
            }

            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            // Prison prescriptions skip the lookup. Medula sales and requests with id 0 must find
            // their stored invoice through the prescription, or the update is refused.
            if (!SatisFaturaUpdateRequest.CezaeviRecetesi && (SatisFaturaUpdateRequest.SatisFaturaBilgi.medulali || SatisFaturaUpdateRequest.SatisFaturaBilgi.id == 0))
            {
                int satisFaturaId = -1;
                // Up to two attempts. Each attempt builds a fresh parameter bag, so a second
                // attempt again starts with islem_no.
                for (int count = 0; count < 2; count++)
                {
                    ParameterBag parameterBagCheck = new ParameterBag();
                    parameterBagCheck.AddNewParameter(CS_PARAMETER_RECETE_NO, SatisFaturaUpdateRequest.SatisRecete.islem_no, false);
                    ResultBag resultBagCheck = commandExecuter.ExecuteSpReader("fun_medula_fatura_check",parameterBagCheck);
                    ralsarel_tbl_satis_recete tempSatisRecete = null;
                    ralsarel_tbl_satis_recete currentSatisRecete = null;
                    //Eger donen recete_no boş ise erecete_no ile tekrar sorgu alan bir kontrol yapılır.

                    if (!resultBagCheck.HasValue)
                    {
                        // On a miss the same parameter object is reused with erecete_no in place
                        // of islem_no, and the fallback is logged at info level.
                        parameterBagCheck.ParameterSet[0].ParameterValue = SatisFaturaUpdateRequest.SatisRecete.erecete_no;
                        resultBagCheck = commandExecuter.ExecuteSpReader("fun_medula_fatura_check", parameterBagCheck);
                        Logger?.Info("[UpdateTransaction] Özel Sigorta: İşlem numarasına(recete_no:{0}) numarasına göre kayıt bulunamadığı için provizyon numarasına(erecete_no:{1}) göre işlem yapıldı.", SatisFaturaUpdateRequest.SatisRecete.islem_no, SatisFaturaUpdateRequest.SatisRecete.erecete_no);
                    }
                    
                    if (resultBagCheck.HasValue)
                        tempSatisRecete = MappingHelper.MapSingleObject<ralsarel_tbl_satis_recete>(resultBagCheck.FirstTable.Rows[0]);
                    if (tempSatisRecete != null)
                    {
                        // Reloads the prescription found by fun_medula_fatura_check by its id, so
                        // its fatura_id can be compared with the current stored row.
                        ParameterBag checkRecetePsqlSpParameter = new ParameterBag();
                        checkRecetePsqlSpParameter.AddNewParameter("_recete_id", tempSatisRecete.id);
                        ResultBag currentReceteResultBag = commandExecuter.ExecuteSpReader("fun_satis_recete_select_by_id", checkRecetePsqlSpParameter);
                        if (currentReceteResultBag.HasValue)
                            currentSatisRecete = MappingHelper.MapSingleObject<ralsarel_tbl_satis_recete>(currentReceteResultBag.FirstTable.Rows[0]);
                    }
                    
                        
                    if (tempSatisRecete != null && currentSatisRecete != null)
                    {
                        // Accepted only when the found prescription has a positive fatura_id equal
                        // to the reloaded one. Any mismatch or missing reload is logged with the
                        // stack trace and request, and the loop tries once more.
                        if (tempSatisRecete.fatura_id > 0 && tempSatisRecete.fatura_id == currentSatisRecete.fatura_id)
                        {
                            ResponseMessage.SatisReceteId = tempSatisRecete.id;
                            satisFaturaId = tempSatisRecete.fatura_id;
                            break;//veritabanından gelen fatura id var ise dongu sonlanır. 
                        }
                        else
                        {
                            string logMessage = $"-----StackTrace \n{Environment.StackTrace}\n-----Request Nesnesi\n{SerializeRequestForLog(SatisFaturaUpdateRequest)}\n------";
                            Logger?.Error(logMessage);
                        }
                    }
                    
                }
                // satisFaturaId is still -1 only when neither attempt matched; the request id is
                // then left untouched and the error path below returns without updating.
                if (satisFaturaId > -1)
                {
                    SatisFaturaUpdateRequest.SatisFaturaBilgi.id = satisFaturaId;
                    ralsarel_tbl_satis_fatura sf = GetSatisFatura(satisFaturaId);
                    // A 0 in the request means "not given", so the stored invoice's durum and
                    // toplu_satis_id are carried over only in that case and only when the stored
                    // value is positive.
                    if (SatisFaturaUpdateRequest.SatisFaturaBilgi.durum == 0 && sf.durum > 0)
                        SatisFaturaUpdateRequest.SatisFaturaBilgi.durum = sf.durum;
                    if (SatisFaturaUpdateRequest.SatisFaturaBilgi.toplu_satis_id == 0 && sf.toplu_satis_id > 0)
                        SatisFaturaUpdateRequest.SatisFaturaBilgi.toplu_satis_id = sf.toplu_satis_id;
                }
                else
                {
                    string logMessage = $"-----StackTrace \n{Environment.StackTrace}\n-----Request Nesnesi\n{SerializeRequestForLog(SatisFaturaUpdateRequest)}\n------";
                    Logger?.Error(logMessage);
                    ResponseMessage.HasErrorMessage = true;
                    ResponseMessage.ErrorMessageText = "Satış kaydı sırasında bir problem oluştu ve satış kaydedilemedi. Satış işlemini tekrar gerçekleştiriniz ve problemin incelenmesi için lütfen teknik destek ekibine hatayı bildiriniz. \nHata kodu #SIDH0002";
                    ResponseMessage.IsTransactionSuccess = false;
                    return ResponseMessage;
                }
            }

            // A medula sale that is not a medula update and not a prison prescription returns
            // success at this point. The lookup above may have set its invoice id, but no update
            // is run.
            if (SatisFaturaUpdateRequest.SatisFaturaBilgi.medulali && !SatisFaturaUpdateRequest.isMedulaUpdate && !SatisFaturaUpdateRequest.CezaeviRecetesi)
            {
                ResponseMessage.IsTransactionSuccess = true;
                return ResponseMessage;
            }

            // kurumCariHareket is null here for non-prescription sales; the whole update is one
            // generated command executed below.
            string updateQuery = CommandBuilderHelper.GenerateSatisFaturaUpdateSql(SatisFaturaUpdateRequest, kurumCariHareket);
            try
            {
                ResultBag faturaUpdateResultBag = commandExecuter.ExecuteReaderCommand(updateQuery, true);
                // Only an invalid result that carries an error message counts as failure; the
                // "SFIDNF" marker in that message is turned into a fixed text, and any other
                // message is passed through unchanged. Every other outcome is marked successful.
                if (!faturaUpdateResultBag.IsValid && !string.IsNullOrEmpty(faturaUpdateResultBag.ErrorMessage))
                {
                    if (faturaUpdateResultBag.ErrorMessage.Contains("SFIDNF"))
                    {
                        ResponseMessage.IsTransactionSuccess = false;
                        ResponseMessage.HasErrorMessage = true;
                        ResponseMessage.ErrorMessageText = "Fatura silinmişse veya reçeteye ait herhangi bir kalem bulunmuyorsa, güncelleme işlemi gerçekleştirilemez.";
                    }
                    else
                    {
                        ResponseMessage.IsTransactionSuccess = false;
                        ResponseMessage.HasErrorMessage = true;
                        ResponseMessage.ErrorMessageText = faturaUpdateResultBag.ErrorMessage;
                    }
                }
                else
                    ResponseMessage.IsTransactionSuccess = true;

                // Returned rows are read only for non-medula updates or browser operations.
                if (faturaUpdateResultBag.HasValue)
                {
                    if (!SatisFaturaUpdateRequest.isMedulaUpdate ||
                        SatisFaturaUpdateRequest.IsBrowserOperation)
                    {
                        List<int> SatisBildirimList = new List<int>();
                        List<int> SatisIptalBildirimList = new List<int>();
                        foreach (
                            DataRow item in faturaUpdateResultBag.FirstTable.Rows)
                        {
                            // Column 0 is an id and column 1 a flag. TryParse leaves 0 for a value
                            // it cannot parse, so such rows fall into the id 0 skip below.
                            int id;
                            int.TryParse(item[0].ToString(), out id);
                            int ic2;
                            int.TryParse(item[1].ToString(), out ic2);
                            // A row with -100 in both columns sets an error text for the caller
                            // and logs the generated SQL. IsTransactionSuccess is not changed and
                            // the remaining rows are still read.
                            if (id == -100 && ic2 == -100)
                            {
                                string logMessage = $"-----StackTrace \n{Environment.StackTrace}\n-----Request Nesnesi\n{SerializeRequestForLog(SatisFaturaUpdateRequest)}\n------Uretilmis Sorgu\n{updateQuery}";
                                Logger?.Error(logMessage);
                                ResponseMessage.HasErrorMessage = true;
                                ResponseMessage.ErrorMessageText = "Satış işleminde cari hareket problemi oluşmuştur. \nLütfen destek ekibi ile iletişime geçiniz.";
                            }
                            else
                            {
                                // Flag 0 lists the id for a sale notification and flag 1 for a
                                // cancel notification. Id 0 and any other flag are ignored, e.g.
                                // rows (12,0), (15,1), (0,0) give sale [12] and cancel [15].
                                if (id != 0)
                                {
                                    if (ic2 == 0)
                                        SatisBildirimList.Add(id);
                                    else if (ic2 == 1)
                                        SatisIptalBildirimList.Add(id);
                                }
                            }
                        }
                        if (SatisBildirimList.Count + SatisIptalBildirimList.Count > 0)
                        {
                            // The lists are combined into a copy because SatisBildirimList is
                            // still needed on its own to split the QR codes afterwards.
                            List<int> tempIdListQuery = GenericFunctions.DeepCopy(SatisBildirimList);
                            tempIdListQuery.AddRange(SatisIptalBildirimList);
                            ParameterBag bagQrCodeIdList = new ParameterBag();
                            bagQrCodeIdList.AddNewParameter("_id_list", tempIdListQuery);

                            ResultBag cevapQrCodeIdList = commandExecuter.ExecuteSpReader(
                            "fun_qr_kod_select_idlist",
                            bagQrCodeIdList);
                            if (cevapQrCodeIdList.HasValue)
                            {
                                // Manually entered QR codes are dropped before the split, so they
                                // appear in neither response list.
                                List<ralsarel_tbl_qr_kod> alinanQrKodlar =
                                MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(cevapQrCodeIdList.FirstTable).Where(x => x.manuel_karekod != true).ToList();

                                // Each loaded QR code is placed by its qr_code_id: in the sale
                                // list if it is in SatisBildirimList, in the cancel list if it is
                                // in SatisIptalBildirimList.
                                var qrkodbildirim = alinanQrKodlar.Where(ex => SatisBildirimList.Contains(ex.qr_code_id)).ToList();
                                var qrkodiptalbildirim = alinanQrKodlar.Where(ex => SatisIptalBildirimList.Contains(ex.qr_code_id)).ToList();
                                ResponseMessage.SatisQrKodList = qrkodbildirim;
                                ResponseMessage.SatisIptalQrKodList = qrkodiptalbildirim;
                            }
                        }
                    }
                }

                // Reports the invoice id held in the request, which may have been set by the
                // lookup above.
                ResponseMessage.SatisFaturaId = SatisFaturaUpdateRequest.SatisFaturaBilgi.id;
            }
            catch (PsqlException psqlEx)
            {
                // Database errors return their message as the error text. Other exceptions below
                // are only logged, so the response has no error text.
                ResponseMessage.IsTransactionSuccess = false;
                ResponseMessage.ErrorMessageText = psqlEx.Message;
                Logger?.Error("Satış fatura güncellenirken veritabanı hatası oluştu. PSQL loglarına bakınız.", psqlEx);
            }
            catch (Exception exception)
            {
                Logger?.Error("Satış fatura güncellenirken hata oluştu.", exception);
                ResponseMessage.IsTransactionSuccess = false;
            }

            return ResponseMessage;
        }

        /// <summary>
        /// Removes the header user's password while the request is serialized for logging. The
        /// finally block restores it even if serialization throws, so the shared request object
        /// leaves this method unchanged.
        /// </summary>
        private static string SerializeRequestForLog(SatisFaturaInsertRequest request)
        {
            var user = request.Header != null ? request.Header.User : null;
            if (user == null)
                return GenericSerializeHelper.SerializeObjectToString(request);

            var password = user.Password;
            user.Password = null;
            try
            {
                return GenericSerializeHelper.SerializeObjectToString(request);
            }
            finally
            {
                user.Password = password;
            }
        }

        /// <summary>
        /// Reads one stored invoice by id; returns null when the procedure returns no rows.
        /// </summary>
        private ralsarel_tbl_satis_fatura GetSatisFatura(int satisFaturaId)
        {
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            ParameterBag parameterBagAyarlar = new ParameterBag();
            parameterBagAyarlar.AddNewParameter("_id", satisFaturaId);

            ResultBag resultAyarlar = commandExecuter.ExecuteSpReader("fun_satis_fatura_select_by_id", parameterBagAyarlar);

            if (resultAyarlar.HasValue)
            {
                return MappingHelper.MapSingleObject<ralsarel_tbl_satis_fatura>(resultAyarlar.FirstTable.Rows[0]);
            }
            return null;
        }
    }
}
